-- Linhas de exemplo do MySQL da nuvem (MariaDB aqui): conexões com o Próton desta máquina,
-- uma que responde (PostgreSQL em 127.0.0.1:5432) e uma numa porta fechada (5439).
INSERT INTO conexoes_proton (id, empresa, nome, hostLocal, hostRemoto, porta, sid, user, pass, ativo, codUnidade, conexaoLocal) VALUES
(1, 1, 'Próton local', '127.0.0.1', '127.0.0.1', '5432', 'proton', 'proton', 'proton', 1, '1,2,3', 'True'),
(2, 1, 'Próton porta fechada', '127.0.0.1', '127.0.0.1', '5439', 'proton', 'proton', 'proton', 0, '1,2,3', 'True');
